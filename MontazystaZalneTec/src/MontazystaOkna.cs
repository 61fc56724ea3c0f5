/*
 * Lets outside code open F_Montaz from a full connection string, with null for the Navireo host
 * and an empty version string, and reports the outcome as a bool.
 */
using System.Windows.Forms;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.UI;

namespace MontazystaZalneTec
{
    /// <summary>
    /// Statyczny obiekt aby móc uruchamiać z zewnątrz.
    /// </summary>
    public static class MontazystaOkna
    {

        public static bool Montuj(string prefixBazy,string pelnyCS, int idTowaru, int idUsera, int idMagazynu = -1, int mag1 = 0, int mag2 = 0, int poziomC = 0, bool miedzyMag = false)
        {
            Montazysta.JestesmyWNavireo = true;
            string komunikat;
            BazaMGT BazaMGT;
            if (BazaMGT.Uruchom(out BazaMGT, out komunikat,pelnyCS))
            {
                try
                {
                    // Returns true once PopUp returns without throwing, and false if Uruchom fails
                    // (its message komunikat is discarded) or PopUp throws.
                    F_Montaz.PopUp(BazaMGT, null, idTowaru, idMagazynu, idUsera, mag1, mag2, poziomC, miedzyMag, "");
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

}
