/*
 * Turns efficiency figures and error counts into bonus amounts for a performance report control,
 * gives Polish month names for month numbers, and switches a collapsible section's layout. The
 * helpers are independent lookups. Each tiered chain returns on its first match, so thresholds are
 * tested in ascending order.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci : UserControl
    {
        /// <summary>
        /// Tiers are half-open from below: 1.07 fails the check against 1.05 but passes 1.10, so it
        /// returns 300. Anything at or above 1.25 returns 800.
        /// </summary>
        private decimal WydajnoscNaPremie(decimal wydajnosc)
        {
            if (wydajnosc < new decimal(0.90)) return decimal.Zero;
            else if (wydajnosc < new decimal(0.95)) return new decimal(50);
            else if (wydajnosc < new decimal(1.00)) return new decimal(100);
            else if (wydajnosc < new decimal(1.05)) return new decimal(200);
            else if (wydajnosc < new decimal(1.10)) return new decimal(300);
            else if (wydajnosc < new decimal(1.15)) return new decimal(400);
            else if (wydajnosc < new decimal(1.20)) return new decimal(500);
            else if (wydajnosc < new decimal(1.25)) return new decimal(550);
            else return new decimal(800);
        }
        /// <summary>
        /// Zero or negative counts give 100. A fractional count such as 1.5 equals none of the
        /// listed whole numbers and is below 4, so it falls through to the final zero.
        /// </summary>
        private decimal BledowNaPremie(decimal bledow, decimal pw)
        {
            if (bledow <= decimal.Zero) return new decimal(100);
            else if (bledow == new decimal(1)) return new decimal(75);
            else if (bledow == new decimal(2)) return new decimal(50);
            else if (bledow == new decimal(3)) return new decimal(25);
            else if (bledow >= new decimal(4)) return decimal.Zero;
            else return decimal.Zero;
        }
        /// <summary>
        /// Numbers outside 1 to 12, such as 0 or 13, return an empty string.
        /// </summary>
        private string NazwaMiesiaca(int miesiac)
        {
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
        /// <summary>
        /// The quarterly bonus begins only at 1.15: 1.18 gives 150, and 1.25 or more gives 450.
        /// </summary>
        private decimal WydajnoscKwartalnaNaPremie(decimal wydajnosc)
        {
            if (wydajnosc < new decimal(1.15)) return decimal.Zero;
            else if (wydajnosc < new decimal(1.20)) return new decimal(150);
            else if (wydajnosc < new decimal(1.25)) return new decimal(300);
            else return new decimal(450);
        }

        /// <summary>
        /// Collapsing shrinks outer row 2 to 31 and hides the inner panel. Expanding restores the
        /// height to 270 and shows the panel again. Row index 2 must exist in the outer layout.
        /// </summary>
        private void adGrupa4_ZwinietyChanged(object sender, EventArgs e)
        {
            if (adGrupa4.Zwiniety)
            {
                tableLayoutPanel1.RowStyles[2].Height = 31;
                tableLayoutPanel2.Visible = false;
            }
            else
            {
                tableLayoutPanel1.RowStyles[2].Height = 270;
                tableLayoutPanel2.Visible = true;
            }
        }

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only during explicit disposal, before the base class frees
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
