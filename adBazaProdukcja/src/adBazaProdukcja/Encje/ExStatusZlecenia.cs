/*
 * Extension methods on the order status and mode enums. GetNapis turns a status into a Polish
 * label. GetAllRodzaje and StringNaTryb list the two known modes and turn a mode's enum name back
 * into the mode.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using adBaza;
using adLicencja;
using adWspolne;
using System.Data.Common;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    public static class ExStatusZlecenia
    {
        public static string GetNapis(this StatusZlecenia sz)
        {
            switch(sz)
            {
                case StatusZlecenia.TylkoZapisane: return "Tylko zapisane";
                case StatusZlecenia.Aktywne: return "Aktywne";
                case StatusZlecenia.Wycofywane: return "Wycofywane";
                case StatusZlecenia.AnulowaneZakonczone: return "Anulowane - zakończone";
                case StatusZlecenia.Zakonczone: return "Zakończone";
            }
            // Any status outside the five cases above falls through to "-".
            return "-";
        }

        /// <summary>
        /// The receiver is ignored; every call returns a new array with Prosty and Kaskadowy, the
        /// set that StringNaTryb searches.
        /// </summary>
        public static TrybZlecenia[] GetAllRodzaje(this TrybZlecenia sz)
        {
            return new TrybZlecenia[] { TrybZlecenia.Prosty, TrybZlecenia.Kaskadowy };
        }

        /// <summary>
        /// Matching is exact and case-sensitive against the enum names, so "Kaskadowy" gives
        /// Kaskadowy while "kaskadowy" or null give NONE.
        /// </summary>
        public static TrybZlecenia StringNaTryb(this TrybZlecenia th, string status)
        {
            foreach(var d in th.GetAllRodzaje())
            {
                if (status == d.ToString())
                {
                    return d;
                }
            }
            return TrybZlecenia.NONE;
        }
    }
}
