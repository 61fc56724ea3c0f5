/*
 * Shows the HR module parameters kept in the shared Ustawienia.Handler.ParametryKadr object and
 * lets the user edit them. Przygotuj must be called after construction to fill the controls from
 * those settings. After that, each change handler writes its control's value straight back into
 * the same object. The three combo boxes are disabled while their items are refilled, and their
 * handlers only write while the box is enabled, so refilling does not overwrite the stored choice.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using adKontrolki.GridScheme;
using adKontrolki;

using adBazaProdukcja.Encje;
using adBazaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_Kadr : UserControl
    {
        public P_Kadr()
        {
            InitializeComponent();
        }

        public void Przygotuj()
        {
            // Only the Szef and Kierownik roles may change the first three options; the other
            // controls stay enabled for every role.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Szef && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Kierownik)
            {
                f_wczesniejszyStart.Enabled = false;
                f_wieluUserow.Enabled = false;
                f_wieluBrygadzistow.Enabled = false;
            }
            // Setting Checked raises CheckedChanged, whose handler writes the same value back, so
            // loading leaves the settings unchanged.
            f_wczesniejszyStart.Checked = Ustawienia.Handler.ParametryKadr.SzybszyStartPracownika;
            f_wieluUserow.Checked = Ustawienia.Handler.ParametryKadr.KilkuUserowNaStanowisko;
            f_wieluBrygadzistow.Checked = Ustawienia.Handler.ParametryKadr.BrygadzistaNaWieluStanowiskach;
            f_pesel.Checked = Ustawienia.Handler.ParametryKadr.KontrolaPESEL;
            // The spinner accepts 0 to 600 minutes; a stored value outside that range makes this
            // assignment throw ArgumentOutOfRangeException.
            f_zmiejszWymiar.Value = Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin;

            // Disabling first makes f_autoPrzydzielanie_SelectedIndexChanged skip its write, so
            // the selection reset by Clear is not cast and stored as the setting.
            f_autoPrzydzielanie.Enabled = false;
            f_autoPrzydzielanie.Items.Clear();
            f_autoPrzydzielanie.Items.Add("Wyłączone");
            f_autoPrzydzielanie.Items.Add("Domyślnie nie");
            f_autoPrzydzielanie.Items.Add("Domyślnie tak (na brygadę)");
            f_autoPrzydzielanie.Items.Add("Domyślnie tak (na 1. stanowisko)");
            // Item position is the enum's numeric value, so index 2 means value 2. A stored value
            // outside 0 to 3 makes SelectedIndex throw.
            f_autoPrzydzielanie.SelectedIndex = (int)Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie;
            f_autoPrzydzielanie.Enabled = true;

            f_rodzajPrzydzielania.Enabled = false;
            f_rodzajPrzydzielania.Items.Clear();
            f_rodzajPrzydzielania.Items.Add("Na koniec kolejki");
            f_rodzajPrzydzielania.Items.Add("Na początek");
            f_rodzajPrzydzielania.Items.Add("Według terminu");
            f_rodzajPrzydzielania.Items.Add("Wstaw według stanu maszyny i wyrobu");
            // Same rule as above: the four items are indexed 0 to 3 in the enum's order.
            f_rodzajPrzydzielania.SelectedIndex = (int)Ustawienia.Handler.ParametryKadr.RodzajPrzydzielania;
            f_rodzajPrzydzielania.Enabled = true;

            f_rodzajProdukcji.Enabled = false;
            f_rodzajProdukcji.Items.Clear();
            f_rodzajProdukcji.Items.Add("Standardowa");
            f_rodzajProdukcji.Items.Add("Tylko uwolniona");
            // Only two items exist here, so the stored value must be 0 or 1.
            f_rodzajProdukcji.SelectedIndex = (int)Ustawienia.Handler.ParametryKadr.RodzajProdukcji;
            f_rodzajProdukcji.Enabled = true;

            f_stemple.Checked = Ustawienia.Handler.ParametryKadr.Stemple;
            f_stanowiskaWsp.Checked = Ustawienia.Handler.ParametryKadr.StanowiskaWspoldzielone;
        }
        /// <summary>
        /// Each handler changes only the in-memory settings object; nothing in this class saves
        /// them.
        /// </summary>
        private void f_wczesniejszyStart_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryKadr.SzybszyStartPracownika = f_wczesniejszyStart.Checked;
        }
        private void f_wieluUserow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryKadr.KilkuUserowNaStanowisko = f_wieluUserow.Checked;
        }
        private void f_wieluBrygadzistow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryKadr.BrygadzistaNaWieluStanowiskach = f_wieluBrygadzistow.Checked;
        }
        private void f_pesel_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryKadr.KontrolaPESEL = f_pesel.Checked;
        }

        private void f_zmiejszWymiar_ValueChanged(object sender, EventArgs e)
        {
            // The spinner has no decimal places, so the cast to int loses nothing.
            Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin = (int)f_zmiejszWymiar.Value;
        }

        private void f_autoPrzydzielanie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // False only while Przygotuj is refilling the items.
            if(f_autoPrzydzielanie.Enabled)
            { Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie = (UstawieniaProdukcja.ParametryKadr.AutomatycznePrzydzielanie)f_autoPrzydzielanie.SelectedIndex; }
        }

        private void f_rodzajPrzydzielania_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_rodzajPrzydzielania.Enabled)
            { Ustawienia.Handler.ParametryKadr.RodzajPrzydzielania = (UstawieniaProdukcja.ParametryKadr.RodzajAutomatycznegoPrzydzielania)f_rodzajPrzydzielania.SelectedIndex; }
        }
        private void f_stemple_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryKadr.Stemple = f_stemple.Checked;
        }
        /// <summary>
        /// Wired to f_stanowiskaWsp in InitializeComponent.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryKadr.StanowiskaWspoldzielone = f_stanowiskaWsp.Checked;
        }

        private void f_rodzajProdukcji_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while Przygotuj refills the list, as with the other combo boxes.
            if (f_rodzajProdukcji.Enabled)
            { Ustawienia.Handler.ParametryKadr.RodzajProdukcji = (UstawieniaProdukcja.ParametryKadr.ProdukjcaUwolniona)f_rodzajProdukcji.SelectedIndex; }
        }
    }
}
