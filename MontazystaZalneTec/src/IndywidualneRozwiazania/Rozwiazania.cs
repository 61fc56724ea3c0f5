/*
 * Holds two adjustments that take effect only when the database company's NIP, with dashes removed
 * and trimmed, equals one of the stored values.
 */
using InsERT;
using System;
using tordeTo;
using MontazystaZalneTec.UI;

namespace MontazystaZalneTec.IndywidualneRozwiazania
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class Rozwiazania
    {
        private static string NIP_W2 = "9531801619";
        private static string NIP_KB = "8441771506";

        /// <summary>
        /// Only for the first stored NIP and a zero RW value: sets the position's net price after
        /// discount to 0.01 and returns true. Every other case leaves the position unchanged and
        /// returns false.
        /// </summary>
        public static bool PoprawCeneNaRWNa1Grosz(IBazaERP bazaMagazyn, SuPozycja poz,decimal wartoscRW)
        {
            if (bazaMagazyn.PodmiotAdres.NIP.Replace("-", "").Trim() == NIP_W2.Trim())
            {
                decimal s = Convert.ToDecimal(0.01);  //kwota do uzupelnienia na bzie

                if(wartoscRW == 0)
                {
                    poz.CenaNettoPoRabacie = s;
                    return true;
                }
            }
            else return false;

            return false;
        }

        /// <summary>
        /// For the second stored NIP, hides the window's f_ok2 control and returns true; otherwise
        /// the window is left unchanged.
        /// </summary>
        public static bool PrzedPokazaniemBrakow(IBazaERP bazaMagazyn, F_Braki2 okno)
        {
            if (bazaMagazyn.PodmiotAdres.NIP.Replace("-", "").Trim() == NIP_KB.Trim())
            {
                okno.f_ok2.Visible = false;
                return true;
            }
            else return false;
        }

    }
}
