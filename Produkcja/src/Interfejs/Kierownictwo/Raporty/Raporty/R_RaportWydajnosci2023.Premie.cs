/*
 * Turns a monthly efficiency ratio into a bonus amount, an error count into a percentage and a
 * quarterly efficiency into a quarterly bonus, all through ascending threshold chains. It also
 * turns a month number into its Polish name, resizes a layout row when a group is collapsed or
 * expanded, and disposes the components container.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci2023 : UserControl
    {
        #region Konfiguracja procentowa

        private decimal WydajnoscNaPremie(decimal wydajnosc)
        {
            // Tiers use strict less-than, so each boundary goes to the higher tier: 0.95 gives
            // 100, 1.05 gives 300, and 1.25 or more gives 800.
            if (wydajnosc < 0.90m) return 0m;

            else if (wydajnosc < 0.95m) return 50m;

            else if (wydajnosc < 1.00m) return 100m;

            else if (wydajnosc < 1.05m) return 200m;

            else if (wydajnosc < 1.10m) return 300m;

            else if (wydajnosc < 1.13m) return 400m;

            else if (wydajnosc < 1.15m) return 460m;

            else if (wydajnosc < 1.18m) return 500m;

            else if (wydajnosc < 1.20m) return 560m;

            else if (wydajnosc < 1.25m) return 600m;

            else return 800m;
        }


        private decimal BledowNaPremie(decimal bledow, decimal pw)
        {
            // Zero or negative counts give the full 100. A value between 0 and 4 that is not
            // whole, such as 1.5, matches no equality test and falls through to 0.
            if (bledow <= 0) return 100m;

            else if (bledow == 1) return 75m;

            else if (bledow == 2) return 50;

            else if (bledow == 3) return 25;

            else if (bledow >= 4) return 0;

            else return 0;
        }

        private string NazwaMiesiaca(int miesiac)
        {
            // Any value outside 1 to 12 yields an empty string.
            if (miesiac == 1) return "Styczeń";

            else if (miesiac == 2) return "Luty";

            else if (miesiac == 3) return "Marzec";

            else if (miesiac == 4) return "Kwiecień";

            else if (miesiac == 5) return "Maj";

            else if (miesiac == 6) return "Czerwiec";

            else if (miesiac == 7) return "Lipiec";

            else if (miesiac == 8) return "Sierpień";

            else if (miesiac == 9) return "Wrzesień";

            else if (miesiac == 10) return "Październik";

            else if (miesiac == 11) return "Listopad";

            else if (miesiac == 12) return "Grudzień";

            else return "";
        }

        private decimal WydajnoscKwartalnaNaPremie(decimal wydajnosc)
        {
            // Below 1.15 earns nothing, and 1.20 itself lands in the 300 tier.
            if (wydajnosc < 1.15m) return 0m;

            else if (wydajnosc < 1.20m) return 150m;

            else if (wydajnosc < 1.25m) return 300m;

            else return 450m;
        }

        #endregion





        #region Zwijanie

        private void adGrupa4_ZwinietyChanged(object sender, EventArgs e)
        {
            // When collapsed, row 2 of the outer table shrinks to 31 and the inner table is
            // hidden. Expanding sets the row back to 310 and shows the table.
            if (adGrupa4.Zwiniety)
            {
                tableLayoutPanel1.RowStyles[2].Height = 31;
                tableLayoutPanel2.Visible = false;
            }
            else
            {
                tableLayoutPanel1.RowStyles[2].Height = 310;
                tableLayoutPanel2.Visible = true;
            }
        }
        #endregion

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, and base disposal
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
