namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    using System;
    using System.Windows.Forms;
    using Produkcja.UstawieniaProdukcja;
    
    /// <summary>
    /// Opis parametrów ogólnych - TabMenu
    /// </summary>
    public partial class P_Ogolne : UserControl
    {
        /// <summary>
        /// Tryb Kolejkowy: Przy rozszczelnieniu na CH w wydzielonym stanowisku system wpływa na NS.
        /// </summary>
        private void f_kolejkowyRozszczelniony_CheckedChanged(object sender, EventArgs e)
        {
            // Saved on every change, including check states set from code, because there is no
            // Enabled check here.
            Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony = f_kolejkowyRozszczelniony.Checked;
        }

        /// <summary>
        /// Tryb Kolejkowy: Nie pozwalaj automatycznie wstrzymywać Operacji (np za pomocą RFID na wagach).
        /// </summary>
        private void f_kolejkowyBezautostartow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.TrybKolejkowyBezAutoPauzy = f_kolejkowyBezautostartow.Checked;
        }

        /// <summary>
        /// Nie pokazuj Żółtej Kłódki w Produkcji.
        /// </summary>
        private void f_zoltaKlodka_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.BezInfoOZoltejKlodce = f_zoltaKlodka.Checked;
        }

        /// <summary>
        /// W oknie nowego dokumentu zgłoszenia produkcji po wybraniu ZP użytkownik może je edytować.
        /// </summary>
        private void f_edycjaDokumentowZP_CheckedChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns the check state into 0 or 1, so unchecked stores the
            // EdycjaDokumentowNaZP member with value 0 and checked the one with value 1.
            Ustawienia.Handler.ParametryOgolne.EdycjaDokumentowNaZP = (EdycjaDokumentowNaZP)Convert.ToInt32(f_edycjaDokumentowZP.Checked);
        }

        /// <summary>
        /// Wyświetlaj symbole na kafelkach - Symbole i nazwy POW na kafelkach
        /// </summary>
        private void f_symboleNaKafelkach_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.SymboleNaKafelkach = f_symboleNaKafelkach.Checked;
        }

        private void f_daneZKnaKafelkach_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made while the list is disabled are not saved.
            if (f_daneZKnaKafelkach.Enabled)
            {
                // The list index is cast straight to the enum, so item order must follow
                // DaneZKNaKafelku numbering; a cleared selection would store -1.
                Ustawienia.Handler.ParametryOgolne.PokazZPiZKnaKafelkach = (DaneZKNaKafelku)f_daneZKnaKafelkach.SelectedIndex;
            }
        }

        private void f_podswietlajKafelki_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_podswietlajKafelki.Enabled)
            {
                // Item order must follow PodswietlanieKafelkow numbering.
                Ustawienia.Handler.ParametryOgolne.PodswietlanieKafelkow = (PodswietlanieKafelkow)f_podswietlajKafelki.SelectedIndex;
            }
        }

        private void f_produkcjaNaRatyTestowa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_produkcjaNaRatyTestowa.Enabled)
            {
                // Item order must follow KonczeniePrzydzialowNaRatyTestowej numbering.
                Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRatyTestowej = (KonczeniePrzydzialowNaRatyTestowej)f_produkcjaNaRatyTestowa.SelectedIndex;
            }
        }

        /// <summary>
        /// Zmiana na opcje anulowania startu przydziału kolejkowego
        /// </summary>
        private void f_opcjaAnulowaniaPrzydzialukolejkowego_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other check boxes, this one is saved only while it is enabled.
            if (f_opcjaAnulowaniaPrzydzialukolejkowego.Enabled)
            {
                Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuKolejkowego = f_opcjaAnulowaniaPrzydzialukolejkowego.Checked;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
