/*
 * Provides the three actions of this extension on the goods-and-services object: Montazownia,
 * Montuj and PokazHistorieMontazy. Each one sets the shared Montazysta.JestesmyWNavireo flag, then
 * calls BazaMGT.Uruchom with the Navireo host. When that call returns false, its out message
 * komunikat is shown in an error box; otherwise a window opens. Montuj and PokazHistorieMontazy
 * take the product id from the tw_id cell of the selected rows in the first grid.
 */
using InsERT;
using MontazystaZalneTec;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.Common;
using MontazystaZalneTec.UI;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace MontazystaZalneTec
{
    /// <summary>
    /// Przyciski Montażu według szóstek.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IMontazystaNavireo))]
    public class MontazystaNavireo : ModulZdarzenia, IMontazystaNavireo
    {
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public MontazystaNavireo() : base(InsERT.NavireoObiektEnum.nowo_TowaryIUslugi, "MontazystaGT - rozszerzenie Navireo", "")
        {
            // Montuj passes this version string to F_Montaz.PopUp, while MontazystaOkna passes an
            // empty string in that place.
            Wersja = "8.0.0.2";
        }

        public void Montazownia()
        {
            Montazysta.JestesmyWNavireo = true;
            string komunikat;
            BazaMGT BazaMGT;
            if (BazaMGT.Uruchom(out BazaMGT, out komunikat, Navireo))
            {
                F_Montazownia.PopUp(BazaMGT, Navireo);
            }
            else
            {
                MessageBox.Show(komunikat, "Błąd rozszerzenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Montuj()
        {
            Montazysta.JestesmyWNavireo = true;
            string komunikat;
            BazaMGT BazaMGT;
            if (BazaMGT.Uruchom(out BazaMGT, out komunikat, Navireo))
            {
                // Any exception from reading the grid or opening the window is caught and dropped,
                // so the user sees no message.
                try
                {
                    // The loop stops at the first selected row whose tw_id is positive: with ids 0
                    // and 15 selected, only 15 is opened, and with no positive id nothing opens.
                    foreach (uint wiersz in Gridy[0].ZaznaczoneWiersze) // zwykle 1 wiersz :)
                    {
                        int idTowaru = (int)Gridy[0].ZawartoscKomorki[wiersz, "tw_id"];
                        if (idTowaru > 0)
                        {
                            // Where MontazystaOkna passes idMagazynu and idUsera, this call passes
                            // -1, and it passes zeros and false for the rest.
                            F_Montaz.PopUp(BazaMGT, Navireo, idTowaru,-1,-1,0,0,0,false, Wersja);
                            break;
                        }
                    }
                }
                catch { }
            }
            else
            {
                MessageBox.Show(komunikat, "Błąd rozszerzenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void PokazHistorieMontazy()
        {
            Montazysta.JestesmyWNavireo = true;
            string komunikat;
            BazaMGT BazaMGT;
            if (BazaMGT.Uruchom(out BazaMGT, out komunikat, Navireo))
            {
               try
                {
                    foreach (uint wiersz in Gridy[0].ZaznaczoneWiersze) // zwykle 1 wiersz :)
                    {
                        int idTowaru = (int)Gridy[0].ZawartoscKomorki[wiersz, "tw_id"];
                        if (idTowaru > 0)
                        {
                            // Uses the same row choice as Montuj, but gives the product id to
                            // F_Montazownia.
                            F_Montazownia.PopUp(BazaMGT, Navireo, idTowaru);
                            break;
                        }
                    }
                }
                catch { }
            }
            else
            {
                MessageBox.Show(komunikat, "Błąd rozszerzenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
